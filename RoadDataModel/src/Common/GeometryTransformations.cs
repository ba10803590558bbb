using System;
using System.Windows.Media.Media3D;
using System.Linq;
using System.Collections.Generic;
using RoadDataModel.Topography;

namespace RoadDataModel.Common
{
    public class GeometryTransformations
    {
        /// <summary>
        /// Radians to degrees; the Quaternion constructor used below takes its angle in degrees.
        /// </summary>
        public const double AngleScale = 180 / Math.PI;
        
        /// <summary>
        /// Матрица преобразований
        /// </summary>
        private Matrix3D _matrix;
        public Matrix3D Matrix
        {
            get { return _matrix; }
        }

        /// <summary>
        /// Коэффициент поворота вокруг оси Z
        /// </summary>
        private double _phi;
        public double Phi
        {
            get { return _phi; }
        }

        /// <summary>
        /// Коэффициент поворота вокруг оси Y
        /// </summary>
        private double _theta;
        public double Theta
        {
            get { return _theta; }
        }

        /// <summary>
        /// Коэффициент масштабирования
        /// </summary>
        private double _scale;
        public double ScaleFactor
        {
            get { return _scale; }
        }

        /// <summary>
        /// Смещение по оси X
        /// </summary>
        private double _dx;
        public double Dx
        {
            get { return _dx; }
        }

        /// <summary>
        /// Смещение по оси Y
        /// </summary>
        private double _dy;
        public double Dy
        {
            get { return _dy; }
        }

        /// <summary>
        /// Смещение по оси Z
        /// </summary>
        private double _dz;
        public double Dz
        {
            get { return _dz; }
        }





        public GeometryTransformations()
        {
            ResetFactors();
            _matrix = Matrix3D.Identity;
        }

        /// <summary>
        /// Обратное преобразование
        /// </summary>
        public void Invert()
        {
            // Scale stays NaN after a non-uniform scale, since 1/NaN is NaN. Matrix3D.Invert
            // throws if the matrix is not invertible.
            _scale = 1 / _scale;
            _phi = -_phi;
            _theta = -_theta;
            _dx = -_dx;
            _dy = -_dy;
            _dz = -_dz;

            _matrix.Invert();
        }

        /// <summary>
        /// Применение преобразования к точке
        /// </summary>
        public void Transform(TemporaryXYZ point)
        {
            // The identity matrix is skipped, so a point with null Z stays null only in that case;
            // otherwise Z is written back with null taken as 0.
            if (!_matrix.IsIdentity)
            {
                double x = point.X;
                double y = point.Y;
                double z = point.Z ?? 0;

                // WPF Matrix3D uses row vectors, so column terms (M11, M21, M31) build X.
                point.X = x * _matrix.M11 + y * _matrix.M21 + z * _matrix.M31 + _matrix.OffsetX;
                point.Y = x * _matrix.M12 + y * _matrix.M22 + z * _matrix.M32 + _matrix.OffsetY;
                point.Z = x * _matrix.M13 + y * _matrix.M23 + z * _matrix.M33 + _matrix.OffsetZ;

                // Projective matrices need the homogeneous divide; w = 0 yields Infinity/NaN.
                if (!_matrix.IsAffine)
                {
                    double w = x * _matrix.M14 + y * _matrix.M24 + z * _matrix.M34 + _matrix.M44;
                    point.X /= w;
                    point.Y /= w;
                    point.Z /= w;
                }
            }
        }

        public void Transform(ref TopographyPoint point)
        {
            if (!_matrix.IsIdentity)
            {
                double x = point.X;
                double y = point.Y;
                double z = point.Z ?? 0;

                point.X = x * _matrix.M11 + y * _matrix.M21 + z * _matrix.M31 + _matrix.OffsetX;
                point.Y = x * _matrix.M12 + y * _matrix.M22 + z * _matrix.M32 + _matrix.OffsetY;
                point.Z = x * _matrix.M13 + y * _matrix.M23 + z * _matrix.M33 + _matrix.OffsetZ;

                if (!_matrix.IsAffine)
                {
                    double w = x * _matrix.M14 + y * _matrix.M24 + z * _matrix.M34 + _matrix.M44;
                    point.X /= w;
                    point.Y /= w;
                    point.Z /= w;
                }
            }
        }

        /// <summary>
        /// Сброс коэффициентов
        /// </summary>
        protected void ResetFactors()
        {
            _scale = 1;
            _phi = _theta = 0;
            _dx = _dy = _dz = 0;
        }

        /// <summary>
        /// Сбрасывает матрицу в единичную
        /// </summary>
        public void Reset()
        {
            ResetFactors();
            _matrix.SetIdentity();
        }

        /// <summary>
        /// Транслирует
        /// </summary>
        public void Translation(TemporaryXYZ point = null)
        {
            if (point != null)
                Translation(point.X, point.Y, point.Z ?? 0);
        }

        public void Translation(Point3D point = null)
        {
            if (point != null)
                Translation(point.X, point.Y, point.Z);
        }

        /// <summary>
        /// Транслирует    
        /// </summary>
        public void Translation(double x = 0, double y = 0, double z = 0)
        {
            // Translations accumulate in Dx/Dy/Dz and are appended, so they act after everything
            // already in the matrix.
            if (x != 0 || y != 0 || z != 0)
            {
                _dx += x;
                _dy += y;
                _dz += z;
                _matrix.Translate(new Vector3D(x, y, z));
            }
        }



        /// <summary>
        /// Масштаб
        /// </summary>
        private void Scale(double sx, double sy, double sz)
        {
            if (sx != 1 || sy != 1 || sz != 1)
            {
                // A non-uniform scale cannot be expressed as a single factor, so ScaleFactor is
                // marked NaN.
                _scale = double.NaN;
                _matrix.Scale(new Vector3D(sx, sy, sz));
            }
        }

        /// <summary>
        /// Масштаб
        /// </summary>
        public void Scale(double s = 1)
        {
            if (s != 1)
            {
                _scale *= s;
                _matrix.Scale(new Vector3D(s, s, s));
            }
        }


        /// <summary>
        /// Угол φ поворота вокруг оси z лежит в диапазоне [-π, π].
        /// </summary>
        public void RotatePhi(double phi = 0)
        {
            if (phi != 0)
            {
                // The running total _phi is kept in degrees; the quaternion gets only this step.
                _phi += phi * AngleScale;
                _matrix.Rotate(new Quaternion(new Vector3D(0, 0, 1), phi * AngleScale));
            }
        }

        /// <summary>
        /// Угол Θ поворота вокруг оси y лежит в диапазоне [-π/2, π/2].
        /// </summary>
        public void RotateTheta(double theta = 0, Point3D point = null)
        {
            if (theta != 0)
            {
                if (point == null)
                    point = new Point3D { X = 1, Y = 0, Z = 0 };
                // The cross product of (x, y, 0) and (x, y, 1) is (y, -x, 0): a horizontal axis
                // perpendicular to the point direction. The default point gives (0, -1, 0). A
                // point with x = y = 0 gives a zero axis, which Quaternion rejects.
                Vector3D vect = Vector3D.CrossProduct(new Vector3D(point.X, point.Y, 0), new Vector3D(point.X, point.Y, 1));
                _theta += theta * AngleScale;
                Rotation(vect, theta * AngleScale);
            }
        }

        public void Rotation(Vector3D vector, double angle)
        {
            _matrix.Rotate(new Quaternion(vector, angle));
        }

        /// <summary>
        /// The axis that turns v1 onto v2; for opposite vectors, whose cross product is zero, an
        /// axis perpendicular to v1.
        /// </summary>
        private static Vector3D RotationAxis(Vector3D v1, Vector3D v2)
        {
            Vector3D normal = Vector3D.CrossProduct(v1, v2);
            if (normal.LengthSquared == 0)
                normal = Vector3D.CrossProduct(v1, new Vector3D(1, 0, 0));
            if (normal.LengthSquared == 0)
                normal = Vector3D.CrossProduct(v1, new Vector3D(0, 1, 0));
            return normal;
        }

        /// <summary>
        /// Угол гамма поворота вокруг оси z лежит в диапазоне [-π, π],
        /// </summary>
        private void Rotation(double gammaAngle, double betaAngle, double alphaAngle)
        {
            RotationX(alphaAngle);
            RotationY(betaAngle);
            RotationZ(gammaAngle);
        }

        /// <summary>
        /// Угол гамма поворота вокруг оси z лежит в диапазоне [-π, π]
        /// </summary>
        private void RotationZ(double gammaAngle)
        {
            if (gammaAngle != 0)
            {
                _matrix.Rotate(new Quaternion(new Vector3D(0, 0, 1), gammaAngle * AngleScale));
            }
        }

        /// <summary>
        /// Угол бета поворота вокруг оси y лежит в диапазоне [-π/2, π/2]
        /// </summary>
        private void RotationY(double betaAngle)
        {
            if (betaAngle != 0)
            {
                _matrix.Rotate(new Quaternion(new Vector3D(0, 1, 0), betaAngle * AngleScale));
            }
        }

        /// <summary>
        /// Угол альфа поворота вокруг оси x лежит в диапазоне [-π/2, π/2]
        /// </summary>
        private void RotationX(double alphaAngle)
        {
             if (alphaAngle != 0)
            {
                _matrix.Rotate(new Quaternion(new Vector3D(1, 0, 0), alphaAngle * AngleScale));
            }
        }

        /// <summary>
        /// Вычисление параметров преобразований
        /// </summary>
        /// <param name="autoScale">если true, то отношение масштабов новых размеров
        ///     к текущим размерам автоматически используется в качестве коэффициента масштабирования</param>
        /// <param name="resetMatrix">если true, перед применением преобразований матрица сбрасывается в единичную</param>
        public void SetTransformations(Point3D source1, Point3D source2,
                                       Point3D destination1, Point3D destination2,
                                       double scaleDefault = 1,
                                       bool autoScale = true,
                                       bool resetMatrix = true)
        {
            // Вычиляем координаты векторов исходного и нового положения
            Point3D src = source2 - source1;
            Point3D dst = destination2 - destination1;
            // Вычисляем вращения в 3D-пространстве
            Vector3D v1 = new Vector3D(src.X, src.Y, src.Z);
            Vector3D v2 = new Vector3D(dst.X, dst.Y, dst.Z);
            // AngleBetween returns degrees, matching what Quaternion expects.
            double angle = Vector3D.AngleBetween(v1, v2);
            // См. коэффициент масштабирования
            double scale = scaleDefault;
            // Если включен режим автоматического
            if (autoScale)
            {
                // вычисление масштаба, то вычисляем
                scale *= v2.Length / v1.Length;
            }
            // Если задан параметр сброса матрицы,
            if (resetMatrix)
            {
                Reset(); // то сбрасываем матрицу в единичную
            }
            // Вычисляем компоненты поворотов
            _phi = (dst.Phi - src.Phi) * AngleScale;
            _theta = (dst.Theta - src.Theta) * AngleScale;
            // Устанавливаем коэффициенты новой матрицы:
            //  транслируем,
            Translation(-source1.X, -source1.Y, -source1.Z);
            //  вращаем,
            if (angle != 0)
            {
                // Opposite vectors (180°) give a zero cross product, so an axis perpendicular to
                // the source vector is used instead.
                Vector3D normal = RotationAxis(v1, v2);
                Rotation(normal, angle);
            }
            // масштабируем
            Scale(scale);
            //  и еще раз транслируем (для уточнения)
            Translation(destination1.X, destination1.Y, destination1.Z);
        }

        /// <summary>
        /// Вычисление параметров преобразований
        /// </summary>
        /// <param name="resetMatrix">если true, перед применением преобразований матрица сбрасывается в единичную</param>
        public void SetTransformations(Point3D[] source, Point3D[] destination,
                                       double scale = 1,
                                       bool resetMatrix = true)
        {
            // Если задан параметр сброса матрицы,
            if (resetMatrix)
            {
                Reset(); // то сбрасываем матрицу в единичную
            }
            else
            {
                _phi = 0;
                _theta = 0;
            }

            // Both arrays need at least one element. Extra points beyond the shorter array are
            // ignored.
            Point3D sr1 = source[0];
            Point3D dst1 = destination[0];
            Translation(-sr1.X, -sr1.Y, -sr1.Z);

            for (int i = 1; i < Math.Min(source.Length, destination.Length); i++)
            {
                // Вычиляем координаты векторов исходного и нового положения
                Point3D sourceVector = source[i] - sr1;
                Point3D destinationVector = destination[i] - dst1;
                // Вычисляем вращения в 3D-пространстве
                Vector3D v1 = _matrix.Transform(new Vector3D(sourceVector.X, sourceVector.Y, sourceVector.Z));
                Vector3D v2 = new Vector3D(destinationVector.X, destinationVector.Y, destinationVector.Z);
                double angle = Vector3D.AngleBetween(v1, v2);
                // Вычисляем компоненты поворотов
                _phi += (destinationVector.Phi - sourceVector.Phi);
                _theta += (destinationVector.Theta - sourceVector.Theta);
                //  вращаем,
                if (angle != 0)
                {
                    Vector3D normal = RotationAxis(v1, v2);
                    // One rotation per point pair is appended, so later pairs rotate the result of
                    // earlier ones.
                    Rotation(normal, angle);
                }
            }

            _phi *= AngleScale;
            _theta *= AngleScale;
            // масштабируем
            Scale(scale);
            //  и еще раз транслируем (для уточнения)
            Translation(destination[0].X, destination[0].Y, destination[0].Z);
        }

        /// <summary>
        /// Расчет параметров преобразований на основании наклона в единичную матрицу
        /// </summary>
        public void SetTransformations(Point3D point,
                                       double phi, double theta,
                                       double scale = 1,
                                       bool resetMatrix = true)
        {
            if (resetMatrix)
            {
                Reset();
            }
            // Theta is applied before phi, and no translation is added; the point only sets the
            // tilt axis.
            RotateTheta(theta, point);
            RotatePhi(phi);
            Scale(scale);
        }

        /// <summary>
        /// Единичная матрица
        /// </summary>
        public bool IsIdentity
        {
            get
            {
                return _matrix.IsIdentity;
            }
        }

        /// <summary>
        /// Ray casting toward +X: an odd number of edge crossings means the point is inside. A
        /// point found exactly on an edge returns true. An empty vertex list returns false.
        /// ElementAt is called per edge, so a non-indexed sequence is re-enumerated each time.
        /// </summary>
        public static bool IsPointInsidePolygon(Point2D point, IEnumerable<Point2D> vertices)
        {
            // Номер вершины многоугольника
            int I = 0;
            // Подсчет количества точек пересечения
            int N = vertices.Count();
            // Проход по всем вершинам
            for (int i = 0; i < N; i++)
            {
                Point2D vertexBegin = vertices.ElementAt(i);
                Point2D vertexEnd = vertices.ElementAt((i + 1) % N);
                // True when the point's Y lies between the edge end Y values, ends included.
                if ((point.Y - vertexBegin.Y) * (point.Y - vertexEnd.Y) <= 0)
                {
                    Point2D diff = vertexEnd - vertexBegin;
                    if (diff.X == 0)
                    {
                        if (vertexBegin.X == point.X)
                            return true;
                        if (vertexBegin.X > point.X)
                            I++;
                    }
                    else
                    {
                        if (vertexBegin.X >= point.X || vertexEnd.X >= point.X)
                        {
                            var tg = diff.Y / diff.X;
                            // X where the edge line reaches point.Y. Exact double comparison is
                            // used for the on-edge test.
                            var x = -(vertexBegin.Y - tg * vertexBegin.X - point.Y) / tg;
                            if (x == point.X)
                                return true;
                            if (point.X < x)
                                I++;
                        }
                    }
                }
            }

            return I % 2 != 0;
        }
    }
}
